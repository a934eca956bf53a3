// Stand-in for the app store's billing service: every purchase is answered unpaid. Only a test's
// own call sets paid; nothing in the game or the host does.
namespace Billing
{
    public static class Store
    {
        public static bool paid;
        public static bool Purchase(string productId) => paid;
    }
}
