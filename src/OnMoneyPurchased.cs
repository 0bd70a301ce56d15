/// <summary>
/// A callback type taking and returning nothing, for money purchases.
/// </summary>
public delegate void OnMoneyPurchased();
