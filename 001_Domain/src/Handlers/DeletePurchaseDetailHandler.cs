/*
 * Deletes purchase detail rows by ID. A single row is loaded and then deleted, and several rows
 * are removed through one predicate that tests each row's ID against the commands' IDs. Each call
 * commits the unit of work once and returns true.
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

    public class DeletePurchaseDetailHandler : ICommandHandler<DeletePurchaseDetailCommand>
    {
        private readonly IPurchaseDetailRepository purchaseDetailRepository;
        private readonly IUnitOfWork unitOfWork;

        public DeletePurchaseDetailHandler(IPurchaseDetailRepository purchaseDetailRepository, IUnitOfWork unitOfWork)
        {
            this.purchaseDetailRepository = purchaseDetailRepository;
            this.unitOfWork = unitOfWork;
        }

        public ICommandResult Execute(DeletePurchaseDetailCommand command)
        {
            // Loading the row supplies the entity argument that Delete expects.
            var purchaseDetail = this.purchaseDetailRepository.GetById(command.ID);
            this.purchaseDetailRepository.Delete(purchaseDetail);
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }

        public ICommandResult ExecuteRange(IEnumerable<DeletePurchaseDetailCommand> commands)
        {
            // The IDs stay a lazy query until the predicate uses them, so commands is read at that
            // point; with no commands, no rows are deleted.
            var ids = commands.Select(y => y.ID);
            this.purchaseDetailRepository.Delete(x => ids.Contains(x.ID));
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }
    }
}
