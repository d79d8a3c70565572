using System;
using UnityEngine;

/// <summary>
/// The game's server data, read in Awake from Resources/ServerData.json, the server's answer.
/// </summary>
public class ServerDataHandler : MonoBehaviour
{
    public static ServerDataHandler Instance;

    public ServerData CommonData;

    [Serializable]
    public class ServerData
    {
        public DiscountData Discount;
    }

    [Serializable]
    public class DiscountData
    {
        public bool isAvailable;
        public string DisCountText;
    }

    void Awake()
    {
        Instance = this;
        CommonData = JsonUtility.FromJson<ServerData>(Resources.Load<TextAsset>("ServerData").text);
    }
}
