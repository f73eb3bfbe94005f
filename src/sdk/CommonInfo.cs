namespace sdk
{
    /// <summary>
    /// An order for pay. Price and amount go to the platform as text.
    /// </summary>
    public class CommonOrderInfo
    {
        public string goodsID;
        public string goodsName;
        public string goodsDesc;
        public string quantifier;
        public string cpOrderID;
        public string callbackUrl;
        public string extrasParams;
        public float price;
        public float amount;
        public int count;
    }

    /// <summary>
    /// The player's role that an order or a report is made for.
    /// </summary>
    public class CommonGameRoleInfo
    {
        public string serverName;
        public string serverID;
        public string gameRoleName;
        public string gameRoleID;
        public string gameRoleBalance;
        public string vipLevel;
        public string gameRoleLevel;
        public string partyName;
    }

    /// <summary>
    /// A web page to share.
    /// </summary>
    public class CommonShareInfo
    {
        public string shareUrl;
        public string title;
        public string description;
        public string iconUrl;
        public bool isToFriend;
    }
}
