/*
 * Loads a shared XML config through the resource manager and keeps its sound table in memory for
 * lookup by id and type. Load clears any earlier data first, then parses the file and handles each
 * top-level child by its tag. SoundList entries fill SoundList, the PlayerName element is stored
 * as it is, and other tags are ignored.
 */
using System;
using System.Collections.Generic;
using System.Security;
using UnityEngine;
using GalvaTra;


public class CommonConfig : UnityAllSceneSingleton<CommonConfig>
{

    private List<string> _firstNames;
    private List<string> _secondNames;
    private SecurityElement _playerNameElem;

    private string configPath = "Data/Config/CommonConfig.xml";
    public Dictionary<uint, SoundData> SoundList = new Dictionary<uint, SoundData>();

    public void Load()
    {
        ClearConfig();
        byte[] comData = UnityAllSceneSingleton<ResourceManager>.Instance.GetFileData(configPath);
        SecurityElement rootElem = MiniXmlParser.Instance.ParseXml(comData);
        // An empty root stops loading after the clear, so the config ends up empty rather than
        // holding entries from an earlier load.
        if (rootElem.Children == null || rootElem.Children.Count == 0)
        {
            return;
        }
        for (int i = 0; i < rootElem.Children.Count; i++)
        {
            SecurityElement child = rootElem.Children[i] as SecurityElement;
            switch (child.Tag)
            {
                case "SoundList":
                    LoadSoundData(child);
                    break;
                case "PlayerName":
                    _playerNameElem = child;
                    break;
            }
        }
    }

    private void LoadSoundData(SecurityElement soundList)
    {
        if (soundList == null || soundList.Children == null)
        {
            return;
        }
        for (int i = 0; i < soundList.Children.Count; i++)
        {
            SecurityElement child = soundList.Children[i] as SecurityElement;
            SoundData musicData = new SoundData();
            // Each entry needs numeric id and type attributes. Dictionary.Add throws on a repeated
            // id, so ids must be unique within the list.
            musicData.id = uint.Parse(child.Attribute("id"));
            musicData.path = child.Attribute("path");
            musicData.type = Int32.Parse(child.Attribute("type"));
            SoundList.Add(musicData.id, musicData);
        }
    }

    /// <summary>
    /// Returns the path only when the id exists and its stored type matches. For example, id 5
    /// stored with type 1 gives an empty string for the default type 0.
    /// </summary>
    public string GetSoundPath(uint id, int type = 0)
    {
        if (!SoundList.ContainsKey(id))
        {
            return String.Empty;
        }
        SoundData targetData = SoundList[id];
        if (targetData.type == type)
        {
            return targetData.path;
        }
        return String.Empty;
    }

    #region Util
    private void ClearConfig()
    {
        ClearNames();
        SoundList.Clear();
    }

    /// <summary>
    /// The name lists are set to null rather than kept empty, so any reader must allow null.
    /// </summary>
    public void ClearNames()
    {
        if (_firstNames != null)
        {
            _firstNames.Clear();
            _firstNames = null;
        }
        if (_secondNames != null)
        {
            _secondNames.Clear();
            _secondNames = null;
        }
    }
    #endregion

    #region 配置数据结构

    public class SoundData
    {
        public uint id;
        public String path;
        public int type;
    }
    #endregion
}
