// Namespaces that the repository files import and use nothing from: declared empty, once each, one a line.
namespace EVDARIA.Group.Common.AudittrailModel { }
