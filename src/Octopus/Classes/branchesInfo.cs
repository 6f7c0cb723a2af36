/*
 * Mutable record of a branch's id, name, and current and previous item counts; the constructor
 * starts them at zero or empty.
 */
namespace Octopus.Classes
{
    class branchesInfo
    {
        public long ID;
        public string Branshname;
        public int ItemCount;
        public int OldItemConut;

        public branchesInfo()
        {
            ID = 0;
            Branshname = string.Empty;
            ItemCount = OldItemConut = 0;
        }
    }
}
