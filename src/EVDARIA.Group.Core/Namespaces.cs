// Namespaces that the repository files import and use nothing from: declared empty, once each, one a line.
namespace EVDARIA.Group.Core.DataAccess.Context { }
namespace EVDARIA.Group.Infrastructure.Gateway { }
namespace EVDARIA.Group.Common.Common { }
