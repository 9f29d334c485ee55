// Stand-in for the billing plug-in (the store): it answers unpaid. Nothing is bought here, so every
// virtual currency balance starts at 0 and no purchase is ever reported.
using System;
using System.Collections.Generic;

public static class Products
{
	static readonly Dictionary<string, int> balances = new Dictionary<string, int>();

	public static int GetVirtualCurrency(string currency)
	{
		int balance;
		balances.TryGetValue(currency, out balance);
		return balance;
	}

	// One less, not below 0.
	public static void DecrementVirtualCurrency(string currency)
	{
		balances[currency] = Math.Max(0, GetVirtualCurrency(currency) - 1);
	}
}

public static class Purchases
{
#pragma warning disable 67
	// Raised by a real store when a purchase completes; this stand-in never raises it.
	public static event Action OnPurchased;
#pragma warning restore 67
}
