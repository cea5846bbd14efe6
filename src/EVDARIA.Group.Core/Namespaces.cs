// Namespaces that the repository files import and use nothing from: declared empty, once each, one a line.
namespace EVDARIA.Group.API.Models { }
namespace EVDARIA.Group.Common.Helper { }
namespace EVDARIA.Group.Common.Config { }
namespace EVDARIA.Group.Common.Utils { }
namespace EVDARIA.Group.Core.DataAccess.EntityModels { }
namespace EVDARIA.Group.Core.DataAccess.RequestViewModel { }
namespace EVDARIA.Group.Infrastructure.DatabaseConnection { }
namespace EVDARIA.Group.Common.ReturnEnum { }
namespace EVDARIA.Group.Common.ResponseModel { }
