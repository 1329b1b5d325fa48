/*
 * Purchase repository adding nothing itself; it hands the database factory to RepositoryBase.
 */
using Data.Infrastructure;
using Data.Models;

namespace Data.Repositories
{
    public class PurchaseRepository : RepositoryBase<Purchase>, IPurchaseRepository
    {
        public PurchaseRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}
