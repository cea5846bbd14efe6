using System;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class BaseRepositoryTests
    {
        [Fact]
        public void CrudOnTheTableOfTheModel()
        {
            Settings.Postgres<int>("CREATE TABLE IF NOT EXISTS ErrorModelcs (Status_Message varchar(500)); ALTER TABLE ErrorModelcs ADD COLUMN IF NOT EXISTS Status_Code varchar(500)");
            var unitOfWork = Settings.UnitOfWork();
            var repository = unitOfWork.GetRepository<IRepository<ErrorModelcs>>();
            var first = new ErrorModelcs { Status_Message = "first " + Guid.NewGuid() };
            var second = new ErrorModelcs { Status_Message = "second " + Guid.NewGuid() };
            unitOfWork.BeginCon("51");

            Assert.Same(first, repository.Add(first));
            repository.Add(second);

            Assert.Contains(repository.GetAll(), e => e.Status_Message == second.Status_Message);
            Assert.Equal(new[] { first.Status_Message }, repository.GetAll(e => e.Status_Message == first.Status_Message).Select(e => e.Status_Message));
            Assert.Equal(second.Status_Message, repository.Get(e => e.Status_Message == second.Status_Message).Status_Message);
            Assert.Null(repository.FirstOrDefault(e => e.Status_Message == "none " + Guid.NewGuid()));
            Assert.Same(first, repository.Update(first));
            Assert.True(repository.Any(e => e.Status_Message == first.Status_Message));
            Assert.True(repository.Delete(first));
            Assert.False(repository.Any(e => e.Status_Message == first.Status_Message));
            Assert.False(repository.Delete(first));
            Assert.Throws<InvalidOperationException>(() => repository.Get(e => e.Status_Message == first.Status_Message));
            unitOfWork.Rollback();
        }
    }
}
