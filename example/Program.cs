using System;
using collectService;

namespace example
{
    /// <summary>
    /// Stores one collection rule in the data file named by the one argument and prints every stored rule.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            Icollect store = new collectDAL(args[0]);
            store.insert(new collectModel(0, "http://localhost/news", "<div class=\"nt\">", "</div>", "<div class=\"ft\">", "</div>"));
            foreach (collectModel c in store.getAll())
            {
                Console.WriteLine(c.id + " " + c.url + " " + c.ntStart + " " + c.ntEnd + " " + c.ftStart + " " + c.ftEnd);
            }
        }
    }
}
