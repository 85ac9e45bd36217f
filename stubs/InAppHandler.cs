// Stand-in for the billing service: every purchase answers unpaid, is printed as refused and grants
// nothing.
public static class InAppHandler
{
    public static string GA_EventFlowString;

    static void Refuse(string product)
    {
        System.Console.WriteLine("[Billing] " + product + ": not paid");
    }

    public static void Purchase_Coins1() { Refuse("cg.gold1"); }
    public static void Purchase_Coins2() { Refuse("cg.gold2"); }
    public static void Purchase_Coins3() { Refuse("cg.gold3"); }
    public static void Purchase_Coins4() { Refuse("cg.gold4"); }
    public static void Purchase_Coins5() { Refuse("cg.gold5"); }
    public static void Purchase_Coins6() { Refuse("cg.gold6"); }
    public static void Purchase_Coins7() { Refuse("cg.gold7"); }
    public static void Purchase_Coins8() { Refuse("cg.gold8"); }
    public static void Purchase_Cash1() { Refuse("cg.cash1"); }
    public static void Purchase_Cash2() { Refuse("cg.cash2"); }
    public static void Purchase_Cash3() { Refuse("cg.cash3"); }
    public static void Purchase_Cash4() { Refuse("cg.cash4"); }
    public static void Purchase_Cash5() { Refuse("cg.cash5"); }
    public static void Purchase_Cash6() { Refuse("cg.cash6"); }
    public static void Purchase_Cash7() { Refuse("cg.cash7"); }
    public static void Purchase_Cash8() { Refuse("cg.cash8"); }
    public static void Purchase_AdRemoval() { Refuse("cg.removeads"); }
}
