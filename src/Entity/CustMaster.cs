/*
 * Holds customer list types: CustMaster has no members, and ReturnCustMaster carries one page of
 * CustrecordsData records with page number, page count, size and total.
 */
using System.Collections.Generic;

namespace CardMaking.Entity
{
    public class CustMaster
    {
        public CustMaster()
        {
            
        }

    }
    public  class ReturnCustMaster
    {
        public int current { get; set; }

        public int pages { get; set; }
        public List<CustrecordsData> records { get; set; }
        public bool searchCount { get; set; }

        public int size { get; set; }
        public string summary { get; set; }
        public int total { get; set; }
    }
}
