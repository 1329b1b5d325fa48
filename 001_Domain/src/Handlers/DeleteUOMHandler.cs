/*
 * Removes units of measure by ID. A single unit is loaded and then deleted, and a batch is deleted
 * by one ID predicate. One commit per call precedes the success result.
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

    public class DeleteUOMHandler : ICommandHandler<DeleteUOMCommand>
    {
        private readonly IUOMRepository uomRepository;
        private readonly IUnitOfWork unitOfWork;

        public DeleteUOMHandler(IUOMRepository uomRepository, IUnitOfWork unitOfWork)
        {
            this.uomRepository = uomRepository;
            this.unitOfWork = unitOfWork;
        }

        public ICommandResult Execute(DeleteUOMCommand command)
        {
            // The unit is loaded because Delete takes the entity rather than its ID.
            var uom = this.uomRepository.GetById(command.ID);
            this.uomRepository.Delete(uom);
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }

        public ICommandResult ExecuteRange(IEnumerable<DeleteUOMCommand> commands)
        {
            // The deferred ID list is enumerated when the predicate runs; an empty batch deletes
            // nothing.
            var ids = commands.Select(y => y.ID);
            this.uomRepository.Delete(x => ids.Contains(x.ID));
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }
    }
}
