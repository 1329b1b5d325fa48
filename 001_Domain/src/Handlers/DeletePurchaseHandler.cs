/*
 * Removes purchases by ID. One purchase is loaded and deleted as an entity, and a batch is removed
 * through a predicate on the commands' IDs. A single commit follows each path before success is
 * reported.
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

    public class DeletePurchaseHandler : ICommandHandler<DeletePurchaseCommand>
    {
        private readonly IPurchaseRepository purchaseRepository;
        private readonly IUnitOfWork unitOfWork;

        public DeletePurchaseHandler(IPurchaseRepository purchaseRepository, IUnitOfWork unitOfWork)
        {
            this.purchaseRepository = purchaseRepository;
            this.unitOfWork = unitOfWork;
        }

        public ICommandResult Execute(DeletePurchaseCommand command)
        {
            // The purchase is fetched because this Delete overload takes the entity.
            var purchase = this.purchaseRepository.GetById(command.ID);
            this.purchaseRepository.Delete(purchase);
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }

        public ICommandResult ExecuteRange(IEnumerable<DeletePurchaseCommand> commands)
        {
            // The IDs are projected lazily and tested with Contains; for example, IDs 2 and 8
            // remove purchases 2 and 8, and an empty batch removes none.
            var ids = commands.Select(y => y.ID);
            this.purchaseRepository.Delete(x => ids.Contains(x.ID));
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }
    }
}
