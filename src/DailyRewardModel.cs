using UnityEngine;
using System;
using IoC;

public class DailyRewardModel  {
    
    [Inject]
    public IPermanentDataService permanentDataService { private get; set; }

    public int lastLoggedIn {
        get {
            return permanentDataService.lastLoggedIn;
        }
        set {
            permanentDataService.lastLoggedIn = value;
        }
    }
    public int consecutiveLogins {
        get {
            return permanentDataService.consecutiveLogins;
        }
        set {
            permanentDataService.consecutiveLogins = value;
        }
    }
    public readonly int dailyRewardMin = 18;
    public readonly int dailyRewardMax = 48;

    //Calculates whether can gain a daily reward or not
    public bool DisplayDailyReward()
    {
        // A lastLoggedIn of 0 means never logged in, so a first run gets no reward.
        return (HoursSinceLastLoggedIn() >= dailyRewardMin && lastLoggedIn != 0) ? true : false;
    }
    //Calculates whether to increment the current consecutive login value, or reset it.
    public bool ConsecutiveLogin()
    {
        // Inside 18 to 48 hours the streak continues; outside it the caller resets it.
        // HoursSinceLastLoggedIn is read twice, so an hour boundary can fall between the two
        // reads.
        if (HoursSinceLastLoggedIn() >= dailyRewardMin && HoursSinceLastLoggedIn() <= dailyRewardMax)
        {
            return true;
        }
        return false;
    }

    //Updates last logged in time
    public void DailyRewardReceived()
    {
        // Call this only after the reward has been granted, or the next 18-hour window starts too
        // early.
        lastLoggedIn = CurrentTime();
    }

    //Calculates hours since last login
    public int HoursSinceLastLoggedIn()
    {
        int currentTime = CurrentTime();
        int timeSinceLogin = currentTime - lastLoggedIn;
        // Integer division rounds down; example: 64,799 seconds is 17 hours, not yet enough.
        int timeInMinutes = timeSinceLogin / 60;
        int timeInHours = timeInMinutes / 60;

        return timeInHours;
    }

    public int CurrentTime()
    {
        // Local time counted from 1970, so a time zone or clock change moves the result. The int
        // cast overflows in 2038.
        return (int)DateTime.Now.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
    }

    //Controls the reward value based off the number of consecutive logins
    public int GetRewardValue(int value)
    {
        // Indexed by the consecutive-login count; from 4 upward the reward stays at 1000, and a
        // negative count gives 0.
        switch (value)
        {
            case 0:
                return 100;
            case 1:
                return 250;
            case 2:
                return 500;
            case 3:
                return 750;
            case 4:
                return 1000;
            default:
                if (value > 4)
                    return 1000;
                return 0;
        }
    }
}
