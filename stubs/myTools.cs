// Stand-in for the maker's myTools library: the program only names its namespaces in using directives.
namespace myTools
{
}

namespace myTools.DynDataTables
{
}

namespace myTools.DynDataSets
{
}
