/*
 * Names the Good repository; adds nothing to IRepository<Good>.
 */
using Data.Infrastructure;
using Data.Models;

namespace Data.Repositories
{
    public interface IGoodRepository : IRepository<Good>
    {
    }
}
