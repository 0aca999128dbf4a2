// Namespaces of the program's sibling parts that its files name in using lines only; none of
// their types is used here.
namespace POS.Master { }
namespace MATS { }
namespace FMLite { }
namespace APOS { }
namespace OfflineBilling.Report { }
