/*
 * Keeps named settings in two parallel dictionaries: text for saving and typed objects for
 * reading. Load clears both and registers defaults from the system settings file, where each
 * element's tag is the key, its "type" attribute the type and its text the value. It then overlays
 * the user's config file, but only for keys already registered, and finally notifies Lua. Set
 * updates or adds a key and notifies Lua of each change. Flush writes every setting back as XML in
 * the defaults format.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security;

namespace GalvaTra
{
    /// <summary>
    /// 可以通过LUA设置的系统配置
    /// </summary>
    /// <seealso cref="CSConfig"/>
    public class SystemSettings : Singleton<SystemSettings>
    {
        /// <summary>
        /// Text form of each value, used by Flush.
        /// </summary>
        private Dictionary<string, string> _config = new Dictionary<string, string>();
        /// <summary>
        /// Typed value returned by Get; a key counts as registered only when it is present in both
        /// dictionaries.
        /// </summary>
        private Dictionary<string, System.Object> _configRaw = new Dictionary<string, System.Object>();

        public SystemSettings()
        {
        }

        // 从模块的内部开始注册设置

        private void RegisterSettings()
        {
            // A missing defaults file leaves no settings registered, so every later Load(key,
            // value) is ignored.
            byte[] fileData = ResourceManager.Instance.GetFileData(ConstTable.LocalSystemSettingsName);
            if (fileData == null)
            {
                return;
            }

            SecurityElement root = MiniXmlParser.Instance.ParseXml(fileData);

            // 若XML文件毁坏
            if (root?.Children == null || root.Children.Count == 0)
            {
                return;
            }

            int len = root.Children.Count;
            for (int i = 0; i < len; i++)
            {
                SecurityElement p = root.Children[i] as SecurityElement;
                // For example, <Volume type="System.Single">0.5</Volume> registers "Volume" as the
                // float 0.5.
                string settingKey = p.Tag;

                if (settingKey == null)
                {
                    continue;
                }

                // For a duplicated tag, the first occurrence wins.
                if (!IsRegister(settingKey))
                {
                    string typeName = p.Attribute("type");
                    Type settingType = Type.GetType(typeName);
                    if (settingType == null)
                    {
                        // Names that Type.GetType can't resolve are looked up in the executing
                        // assembly instead.
                        settingType = Assembly.GetExecutingAssembly().GetType(typeName);
                    }

                    RegisterSetting(settingKey, StringParser.ParseObject(p.Text ?? string.Empty, settingType));
                }
            }
        }
        
        private void Clear()
        {
            _config.Clear();
            _configRaw.Clear();
        }

        public void Load()
        {
            // Clearing first drops values added at runtime, and defaults are registered before
            // overrides are applied.
            Clear();
            RegisterSettings();
            // Without a user file the defaults stand and OnSettingLoad is not invoked.
            if (!File.Exists(ResourceManager.Instance.WriteablePath + ConstTable.LocalConfigName))
            {
                return;
            }
            byte[] fileData = ResourceManager.Instance.GetFileData(ConstTable.LocalConfigName);
            if (fileData == null)
            {
                return;
            }

            SecurityElement root = MiniXmlParser.Instance.ParseXml(fileData);
            // 若XML文件毁坏
            if (root?.Children == null || root.Children.Count == 0)
            {
                return;
            }

            int len = root.Children.Count;
            for (int i = 0; i < len; i++)
            {
                SecurityElement p = root.Children[i] as SecurityElement;
                string settingKey = p.Tag;

                if (settingKey == null)
                {
                    continue;
                }

                string value = p.Text ?? string.Empty;

                // Keys absent from the defaults are ignored, so the user file can't introduce new
                // settings.
                if (IsRegister(settingKey))
                {
                    Load(settingKey, value);
                }
            }

            LuaBridge.Invoke("OnSettingLoad");
        }

        public System.Object Get(string key, System.Object defaultValue)
        {
            return IsRegister(key) ? _configRaw[key] : defaultValue;
        }

        public T Get<T>(string key)
        {
            // Resolves to the generic overload, so an unregistered key yields default(T), e.g. 0
            // for int.
            return Get(key, default(T));
        }

        public T Get<T>(string key, T defaultValue)
        {
            // This is an unboxing cast, so the stored type must match T exactly; a float read as
            // double throws InvalidCastException.
            return IsRegister(key) ? (T)_configRaw[key] : defaultValue;
        }

        public System.Object Get(string key)
        {
            // Unregistered keys read as an empty string here, not as null.
            return IsRegister(key) ? _configRaw[key] : string.Empty;
        }

        /// <summary>
        /// 是否已注册设置
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool IsRegister(string key)
        {
            return _configRaw.ContainsKey(key) && _config.ContainsKey(key);
        }

        /// <summary>
        /// The value is parsed as the type already stored, so a key's type stays fixed from its
        /// registration onward.
        /// </summary>
        public void Load(string key, string value)
        {
            if (IsRegister(key))
            {
                _config[key] = value;
                _configRaw[key] = StringParser.ParseObject(value, _configRaw[key].GetType());
            }
        }

        public void Set(string key, System.Object value)
        {
            if (value == null)
            {
                return;
            }

            if (IsRegister(key))
            {
                // Reference comparison: only the very same object skips the update and the Lua
                // notification, while equal boxed values still proceed.
                if (_configRaw[key] == value)
                {
                    return;
                }

                _config[key] = StringParser.ToString(value);
                // The new value is converted to the registered type, e.g. an int set on a float
                // setting is stored as a float.
                _configRaw[key] = Convert.ChangeType(value, _configRaw[key].GetType());
            }
            else
            {
                // An unknown key is registered with the value's own type, and OnSet still fires
                // for it.
                RegisterSetting(key, value);
            }

            OnSet(key, value);
        }

        public void RegisterSetting(string key, System.Object value)
        {
            if (value == null)
            {
                return;
            }


            // An existing key keeps its current value; registration never overwrites.
            if (!_config.ContainsKey(key))
            {
                _config.Add(key, StringParser.ToString(value));
                _configRaw.Add(key, value);
            }
        }

        private void OnSet(string key, System.Object value)
        {
            LuaBridge.Invoke("OnSettingChange", key, value);
        }

        /// <summary>
        /// 本地文件
        /// </summary>
        public void Flush()
        {
            // Nothing is written if either singleton is missing.
            if (ResourceManager.Instance != null && MiniXmlParser.Instance != null)
            {
                SecurityElement root = new SecurityElement("SystemConfig");

                foreach (KeyValuePair<string, string> kv in _config)
                {
                    SecurityElement conf = new SecurityElement(kv.Key, kv.Value);
                    // The type attribute makes the file match the layout that RegisterSettings
                    // reads.
                    conf.AddAttribute("type", _configRaw[kv.Key].GetType().FullName);
                    root.AddChild(conf);
                }

                MiniXmlParser.Instance.WriteToXml(root, ResourceManager.Instance.WriteablePath + ConstTable.LocalConfigName);
            }
        }
    }
}
