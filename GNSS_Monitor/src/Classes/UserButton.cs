/*
 * Keeps eight user-defined command buttons, each with a name and a command string, and persists
 * them as XML. The constructor fills all slots with defaults. AutoLoad replaces them with the
 * contents of the work-folder file if one exists. Loading goes into a temporary instance that is
 * copied over only after it succeeds, so a broken file leaves the current buttons unchanged and
 * its exception is swallowed. Save always writes all eight slots. Load clears every slot first and
 * then fills them in document order.
 */
using System.IO;
using System.Xml;
using System.Xml.Linq;
using GNSS_Monitor.Classes;

namespace GNSS_Monitor.Classes
{
    public class UserButton
    {
        /// <summary>
        /// The number of slots. The array, Save, Load and CopyForm all assume exactly this count.
        /// </summary>
        public const int MAX_USER_BUTTON = 8;
        const string tagUserButtons = "UserButtons";
        const string tagUserButton = "UserButton";
        const string tagName = "Name";
        const string tagCommand = "Command";

        UserButtonValue[] values;

        public UserButton()
        {
            this.values = new UserButtonValue[MAX_USER_BUTTON];
            for (int i = 0; i < MAX_USER_BUTTON; i++)
            {
                this.values[i] = new UserButtonValue();
            }

            // The defaults fill all eight slots in order, so every button starts out with a
            // command.
            var tmpAction = new System.Action<int, string, string>((index, name, command) =>
            {
                this.values[index].Name = name;
                this.values[index].Command = command;
            });
            tmpAction(0, "VER", "@ver");
            tmpAction(1, "GSP", "@GSP");
            tmpAction(2, "GNS 0xB", "@GNS 0xB");
            tmpAction(3, "Backup", "@BUP");
            tmpAction(4, "Sleep 0", "@SLP 0");
            tmpAction(5, "Sleep 1", "@SLP 1");
            tmpAction(6, "Sleep 2", "@SLP 2");
            tmpAction(7, "Wake Up", "@WUP");

        }

        /// <summary>
        /// An index at or past the end returns null. A negative index reaches the array and throws.
        /// </summary>
        public UserButtonValue this[int index]
        {
            get
            {
                if (index < this.values.Length)
                {
                    return this.values[index];
                }
                return null;
            }
        }

        public void AutoLoad()
        {
            try
            {
                string fn = Path.Combine(Folders.WorkFolder, Const.UserButtonSettingFile);
                if (File.Exists(fn))
                {
                    // This temporary instance is needed because Load clears slots before parsing.
                    // A parse failure there leaves this instance untouched.
                    UserButton galleryTmp = new UserButton();
                    galleryTmp.Load(fn);
                    this.CopyForm(galleryTmp);
                }
            }
            catch { }
        }

        #region セーブ／ロード

        /// <summary>
        /// Writes a Root element that holds one UserButtons element with eight UserButton children.
        /// Empty slots are included, and an existing file is overwritten.
        /// </summary>
        public void Save(string filename)
        {
            XElement elm = new XElement(tagUserButtons);
            foreach (var t in this.values)
            {
                XElement elmUserButton = new XElement(tagUserButton,
                    new XElement(tagName, t.Name),
                    new XElement(tagCommand, t.Command));
                elm.Add(elmUserButton);
            }

            var xDoc = new XDocument(new XDeclaration("1.0", "utf-8", null),
                                     new XElement("Root")
                                    );
            xDoc.Root.Add(elm);

            xDoc.Save(filename);
        }
        public void Load(string filename)
        {
            // 初期化
            foreach (var t in this.values)
            {
                t.Name = string.Empty;
                t.Command = string.Empty;
            }

            // DTDs are rejected and no external resolver is used when reading the file.
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            XDocument xDoc;
            using (var reader = XmlReader.Create(filename, readerSettings))
            {
                xDoc = XDocument.Load(reader);
            }
            XElement elm = xDoc.Root.Element(tagUserButtons);
            if (elm != null)
            {
                int index = 0;
                // Extra UserButton elements beyond eight are skipped. If there is no UserButtons
                // element, all slots stay empty.
                foreach (var elmUserButton in elm.Elements(tagUserButton))
                {
                    if (index < MAX_USER_BUTTON)
                    {
                        var elmName = elmUserButton.Element(tagName);
                        if (elmName != null)
                        {
                            this.values[index].Name = elmName.Value;
                        }
                        var elmCommand = elmUserButton.Element(tagCommand);
                        if (elmCommand != null)
                        {
                            this.values[index].Command = elmCommand.Value;
                        }
                        index++;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Copies values field by field into this instance's own slot objects, so references
        /// already handed out through the indexer stay valid.
        /// </summary>
        public void CopyForm(UserButton userButton)
        {
            for (int i = 0; i < MAX_USER_BUTTON; i++)
            {
                this.values[i].Name = userButton.values[i].Name;
                this.values[i].Command = userButton.values[i].Command;
            }
        }

        public class UserButtonValue
        {
            public UserButtonValue()
            {
                this.Name = string.Empty;
                this.Command = string.Empty;
            }
            /// <summary>
            /// A button counts as enabled only when it has a command. The name does not matter.
            /// </summary>
            public bool Enable
            {
                get
                {
                    if (!string.IsNullOrEmpty(this.Command))
                    {
                        return true;
                    }
                    return false;
                }
            }
            public string Name { get; set; }
            public string Command { get; set; }
        }
    }
}
