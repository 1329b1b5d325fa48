/*
 * Names the Currency repository; adds nothing to IRepository<Currency>.
 */
using Data.Infrastructure;
using Data.Models;

namespace Data.Repositories
{
    public interface ICurrencyRepository : IRepository<Currency>
    {
    }
}
