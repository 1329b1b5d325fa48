/*
 * Good repository with no members; it forwards the database factory to RepositoryBase.
 */
using Data.Infrastructure;
using Data.Models;

namespace Data.Repositories
{
    public class GoodRepository : RepositoryBase<Good>, IGoodRepository
    {
        public GoodRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}
