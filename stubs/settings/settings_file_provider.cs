// Заглушка (stand-in) хранилища настроек для сборки garlavex вне Windows: LocalFileSettingsProvider
// из Mono при Save записывает пустыми значения, взятые по умолчанию (скорость порта, имя файла
// локализации), и после перезапуска они теряются. Настройки хранятся в профиле пользователя,
// в файле garlavex/user.config.xml, со всеми их значениями.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace garlavex.Properties
{
    [SettingsProvider(typeof(settings_file_provider))]
    internal sealed partial class Settings
    {
    }

    internal class settings_file_provider : SettingsProvider
    {
        private static readonly string FileName = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "garlavex", "user.config.xml");

        public override string ApplicationName { get; set; } = "garlavex";

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(string.IsNullOrEmpty(name) ? "settings_file_provider" : name, config);
        }

        /// <summary>
        /// Сохраненные значения; для остальных остаются значения по умолчанию.
        /// </summary>
        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection properties)
        {
            var stored = new Dictionary<string, string>();
            try
            {
                stored = XElement.Load(FileName).Elements("setting").ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
            }
            catch
            {
            }

            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in properties)
            {
                var value = new SettingsPropertyValue(property);
                string text;
                if (stored.TryGetValue(property.Name, out text)) value.PropertyValue = text;
                value.IsDirty = false;
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection values)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            new XElement("settings", values.Cast<SettingsPropertyValue>().Select(v =>
                new XElement("setting", new XAttribute("name", v.Name), v.PropertyValue))).Save(FileName);
        }
    }
}
