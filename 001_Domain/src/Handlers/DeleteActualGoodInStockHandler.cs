/*
 * Deletes actual-goods-in-stock records, either one at a time by loading the record by its ID or
 * in bulk through an ID predicate. Each call commits the unit of work once and reports success.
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

    public class DeleteActualGoodInStockHandler : ICommandHandler<DeleteActualGoodInStockCommand>
    {
        private readonly IActualGoodInStockRepository actualGoodInStockRepository;
        private readonly IUnitOfWork unitOfWork;

        public DeleteActualGoodInStockHandler(IActualGoodInStockRepository actualGoodInStockRepository, IUnitOfWork unitOfWork)
        {
            this.actualGoodInStockRepository = actualGoodInStockRepository;
            this.unitOfWork = unitOfWork;
        }

        public ICommandResult Execute(DeleteActualGoodInStockCommand command)
        {
            // The record is loaded first because this Delete overload takes the entity rather than
            // its ID.
            var actualGoodInStock = this.actualGoodInStockRepository.GetById(command.ID);
            this.actualGoodInStockRepository.Delete(actualGoodInStock);
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }

        public ICommandResult ExecuteRange(IEnumerable<DeleteActualGoodInStockCommand> commands)
        {
            // Select is deferred, so the IDs are read from commands only when the repository
            // evaluates the predicate; an empty batch matches no rows.
            var ids = commands.Select(y => y.ID);
            this.actualGoodInStockRepository.Delete(x => ids.Contains(x.ID));
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }
    }
}
