using System.Dynamic;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess;
using EVDARIA.Group.Common.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

using Dapper.Oracle;
using Dapper;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class SupportModuleRepository : BaseRepository<ErrorModelcs>,ISupportModuleRepository
    {
    }
}
