/*
 * Pairs an INI key name with its boolean default. Both values are fixed at construction because
 * the setters are private.
 */
namespace GNSS_Monitor.Classes
{
    public class IniKeyBool
    {
        public IniKeyBool(string key, bool def)
        {
            this.Key = key;
            this.Def = def;
        }

        public string Key
        {
            get;
            private set;
        }
        public bool Def
        {
            get;
            private set;
        }
    }
}
