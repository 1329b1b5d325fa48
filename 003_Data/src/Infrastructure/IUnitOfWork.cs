/*
 * Contract with a single member, Commit, taking no arguments and returning nothing.
 */
namespace Data.Infrastructure
{
    public interface IUnitOfWork
    {
        void Commit();
    }
}
