/*
 * Names the PurchaseDetail repository; adds nothing to IRepository<PurchaseDetail>.
 */
using Data.Infrastructure;
using Data.Models;

namespace Data.Repositories
{
    public interface IPurchaseDetailRepository : IRepository<PurchaseDetail>
    {
    }
}
