/*
 * Main only constructs MergeSQL, whose constructor performs the whole merge.
 */
namespace MergeSQL
{
    class Program
    {
        static void Main(string[] args)
        {
            MergeSQL ms = new MergeSQL();
        }
    }
}
