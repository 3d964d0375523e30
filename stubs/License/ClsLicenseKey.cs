// Stand-in for the maker's licence key check (validating a key and registering it), which is not
// in this code. It refuses every key and registers nothing: the licence check of FormMain stays in
// force.
namespace PrjSP2018Main.Lic
{
    public static class ClsLicenseKey
    {
        // true when the key was accepted and registered under HKEY_CURRENT_USER\folderName, valueName
        public static bool Register(string folderName, string valueName, string key)
        {
            return false;
        }
    }
}
