// Stand-in for MvvmCross 5: namespaces the app imports but takes nothing from.
namespace MvvmCross { }
namespace MvvmCross.Core { }
namespace MvvmCross.Platform.Platform { }
