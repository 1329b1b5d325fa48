/*
 * Deletes stocks by ID. One stock is fetched and deleted as an entity, and many are deleted via a
 * single predicate over the commands' IDs. Each call commits once and reports success.
 */
namespace Domain.Handlers
{
    using CommandProcessor.Command;
    using Commands;
    using Data.Infrastructure;
    using Data.Repositories;
    using Data.Models;
    using System.Collections.Generic;
    using System.Linq;

    public class DeleteStockHandler : ICommandHandler<DeleteStockCommand>
    {
        private readonly IStockRepository stockRepository;
        private readonly IUnitOfWork unitOfWork;

        public DeleteStockHandler(IStockRepository stockRepository, IUnitOfWork unitOfWork)
        {
            this.stockRepository = stockRepository;
            this.unitOfWork = unitOfWork;
        }

        public ICommandResult Execute(DeleteStockCommand command)
        {
            // Delete receives the fetched stock entity, so the lookup must come first.
            var stock = this.stockRepository.GetById(command.ID);
            this.stockRepository.Delete(stock);
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }

        public ICommandResult ExecuteRange(IEnumerable<DeleteStockCommand> commands)
        {
            // This lazy ID query runs only inside the predicate; duplicate IDs are harmless, and
            // an empty batch matches no stock.
            var ids = commands.Select(y => y.ID);
            this.stockRepository.Delete(x => ids.Contains(x.ID));
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }
    }
}
