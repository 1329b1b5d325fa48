/*
 * ActualGoodInStock repository with no members of its own; it passes the database factory to
 * RepositoryBase.
 */
using Data.Infrastructure;
using Data.Models;

namespace Data.Repositories
{
    public class ActualGoodInStockRepository : RepositoryBase<ActualGoodInStock>, IActualGoodInStockRepository
    {
        public ActualGoodInStockRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}
