/*
 * Holds one record used through Icollect: an integer id, a url and two start/end string pairs,
 * ntStart/ntEnd and ftStart/ftEnd. Every property only reads or writes its private backing field,
 * with no checks.
 */
namespace collectService
{
    public class collectModel
    {
        private int _id;

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _url;

        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        private string _ntStart;

        public string ntStart
        {
            get { return _ntStart; }
            set { _ntStart = value; }
        }
        private string _ntEnd;

        public string ntEnd
        {
            get { return _ntEnd; }
            set { _ntEnd = value; }
        }
        private string _ftStart;

        public string ftStart
        {
            get { return _ftStart; }
            set { _ftStart = value; }
        }
        private string _ftEnd;

        public string ftEnd
        {
            get { return _ftEnd; }
            set { _ftEnd = value; }
        }




        /// <summary>
        /// Leaves id at 0 and all five strings null until they are set.
        /// </summary>
        public collectModel() { }
        /// <summary>
        /// Copies each argument into its matching property; nothing is validated, so null or empty
        /// strings are stored as given.
        /// </summary>
        public collectModel(int idVal, string urlVal, string ntStartVal, string ntEndVal, string ftStartVal, string ftEndVal)
        {
            id = idVal;
            url = urlVal;
            ntStart = ntStartVal;
            ntEnd = ntEndVal;
            ftStart = ftStartVal;
            ftEnd = ftEndVal;

        }

    }
}
