/*
 * Holds buy-in details for one cash table as plain public fields with no constructor. Until a
 * caller fills them, numbers read 0, bools read false and strings read null.
 */
namespace CalneFen
{
    public class ClientCashBuyInInfo
    {
        public int TableId;
        public int RebuyLeft;
        public int AvailableRebuy;
        public int Chips;
        public int BuyInPrice;
        public int Fee;
        public bool WillLeave;

        public byte seatIndex;
        public int minBuyin;
        public int maxBuyin;
        public int amount;
        public long clientId;
        public bool isTour;
        public bool isRealMoney;
        public bool isRebuy;
        public int clientMin;
        public int clientBalance;
        public int clientStack;
        public string playerName;

        public string blind;
        public string game;
        public string tableName;
    }
}
