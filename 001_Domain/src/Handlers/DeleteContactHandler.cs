/*
 * Deletes contacts identified by command IDs. A single contact is deleted by loading the entity
 * first, and a batch is deleted through one ID predicate. Each path commits the unit of work once
 * before returning success.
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

    public class DeleteContactHandler : ICommandHandler<DeleteContactCommand>
    {
        private readonly IContactRepository contactRepository;
        private readonly IUnitOfWork unitOfWork;

        public DeleteContactHandler(IContactRepository contactRepository, IUnitOfWork unitOfWork)
        {
            this.contactRepository = contactRepository;
            this.unitOfWork = unitOfWork;
        }

        public ICommandResult Execute(DeleteContactCommand command)
        {
            // The contact is loaded because Delete is given the entity itself.
            var contact = this.contactRepository.GetById(command.ID);
            this.contactRepository.Delete(contact);
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }

        public ICommandResult ExecuteRange(IEnumerable<DeleteContactCommand> commands)
        {
            // This query runs only when the repository evaluates the predicate; an empty command
            // list makes Contains false for every row.
            var ids = commands.Select(y => y.ID);
            this.contactRepository.Delete(x => ids.Contains(x.ID));
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }
    }
}
