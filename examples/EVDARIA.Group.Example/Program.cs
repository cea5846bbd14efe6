// The example: a caller of the data-access layer lists the customers of the branch given on the command line.
using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.BillPrintRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Infrastructure;
using EVDARIA.Group.Infrastructure.Helper;
using Microsoft.Extensions.Configuration;
using Oracle.ManagedDataAccess.StandIn;

var branch = args.FirstOrDefault() ?? "BOM";

// The host's part: the stand-in server's procedure, computing the branch's customers from its input.
OracleStandIn.Register("CP_BILL_PRINT.BRN_DATA", call => new[]
{
    Enumerable.Range(1, 3).Select(n => new { CUSTCD = $"{call["V_BRN"]}{n:00}", CUSTNM = $"Customer {n} of {call["V_BRN"]}" }),
});

var configuration = new ConfigurationBuilder().SetBasePath(AppContext.BaseDirectory).AddJsonFile("appsettings.json").Build();
using var unitOfWork = new UnitOfWork(new ConnectionHelper(configuration));
var repository = unitOfWork.GetRepository<IBillPrintRepository>();
unitOfWork.Begin();
var customers = repository.getBillPrintForSCSCustData(new BillPrintForSCSCustreq { brnCd = branch });
unitOfWork.Commit();

if (customers.Error != null)
    Console.WriteLine(customers.Error.Status_Message);
else
    foreach (var customer in customers.forSCSCusts)
        Console.WriteLine($"{customer.CUSTCD}  {customer.CUSTNM}");
