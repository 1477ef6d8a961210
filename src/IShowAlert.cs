/*
 * Shows button alerts and purchase notices; the optional callbacks receive a string.
 */
using System;
using UnityEngine;

public interface IShowAlert
{
	void Alert( string title, string body, string[] buttons, Action< string > callback = null );
	void SuccessfulPurchase( Action< string > callback = null );
	void FailPurchase();
}
