/*
 * Result of joining a fast poker instance: an error code, the instance id, the balance, buy-in
 * bounds, a table limit and the money type.
 */
namespace CalneFen
{
    public class JoinFastPokerResponseInfoEnet
    {
        public int clientBalance{get;set;}
        public int errorCode{get;set;}
        public long instanceId{get;set;}
        public int maximumBuyin{get;set;}
        public int maxTables{get;set;}
        public int minimumBuyin{get;set;}
        public bool realMoney{get;set;}  
    }
}
