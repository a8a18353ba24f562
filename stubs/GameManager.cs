// Stand-in for the billing and store services (GameManager): billing answers unpaid and grants
// nothing; only a test's own call to SetPaid makes it pay. The store page, the share sheet and the
// browser are not here, so they are printed.
using System;

public class GameManager
{
    static bool paid;

    public static void SetPaid(bool value)
    {
        paid = value;
    }

    /// <summary>When paid, grants the gem count in the id (g240 is 240 gems).</summary>
    public static void OpenPay(string productId)
    {
        if (!paid)
        {
            Console.WriteLine("[pay] " + productId + ": not paid");
            return;
        }
        Console.WriteLine("[pay] " + productId + ": paid");
        AnimationManager.instance.AddMuchGems(int.Parse(productId.Substring(1)));
    }

    public static void RateGame()
    {
        Console.WriteLine("[rate] store page opened");
    }

    public static void ShareOther()
    {
        Console.WriteLine("[share] share sheet opened");
    }

    public static void OpenPrivateURL()
    {
        Console.WriteLine("[url] privacy page opened");
    }
}
