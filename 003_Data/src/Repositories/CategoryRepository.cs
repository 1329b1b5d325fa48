/*
 * Category repository adding nothing itself; it hands the database factory to RepositoryBase.
 */
using Data.Infrastructure;
using Data.Models;

namespace Data.Repositories
{
    public class CategoryRepository : RepositoryBase<Category>, ICategoryRepository
    {
        public CategoryRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}
