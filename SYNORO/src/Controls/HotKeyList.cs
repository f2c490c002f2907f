using System.Collections.Generic;

namespace SYNORO.Controls
{
    /// <summary>
    /// The hot keys as the user sees them: each key (or keys) and what it does.
    /// </summary>
    public class HotKeyList : List<KeyValuePair<string, string>>
    {
        public void Add(string keys, string action)
        {
            Add(new KeyValuePair<string, string>(keys, action));
        }
    }
}
