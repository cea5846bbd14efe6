// Namespaces that the repository files import and use nothing from: declared empty, once each, one a line.
namespace EVDARIA.Group.Core.Core { }
namespace EVDARIA.Group.Common.Core { }
namespace EVDARIA.Group.Core.DataAccess.RequestViewModel { }
namespace EVDARIA.Group.Core.Customs { }
namespace EVDARIA.Group.Core.Attributes { }
namespace EVDARIA.Group.Core.DataAccess.ViewModel { }
namespace EVDARIA.Group.Core.DataAccess.Common { }
