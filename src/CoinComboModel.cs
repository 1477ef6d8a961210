/*
 * Holds a list of CoinToCreate entries that callers add, read and remove. GetCoinsToCreate returns
 * the list itself, so any change made to it shows up here.
 */
using UnityEngine;
using System.Collections.Generic;

public class CoinComboModel {
    List<CoinToCreate> coinsToCreate = new List<CoinToCreate>();

    public void AddCoinToCreate(CoinToCreate coinToCreate) {
        coinsToCreate.Add(coinToCreate);
    }

    public List<CoinToCreate> GetCoinsToCreate() {
        return coinsToCreate;
    }

    public void RemoveCoinToCreate(CoinToCreate coinToCreate) {
        coinsToCreate.Remove(coinToCreate);
    }
}
