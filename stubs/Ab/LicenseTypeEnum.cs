// Stand-in for AbCommons.Enums.LicenseTypeEnum of the maker's common library: the kind of
// licence the program runs under (the default, Free, is the only one ever in force here).
namespace AbCommons.Enums
{
    public enum LicenseTypeEnum
    {
        Free,
        Full
    }
}
