/*
 * Deletes users by ID. One user is fetched and deleted as an entity, and a batch is removed
 * through a predicate over the commands' IDs. Each path commits once and returns success.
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

    public class DeleteUserHandler : ICommandHandler<DeleteUserCommand>
    {
        private readonly IUserRepository userRepository;
        private readonly IUnitOfWork unitOfWork;

        public DeleteUserHandler(IUserRepository userRepository, IUnitOfWork unitOfWork)
        {
            this.userRepository = userRepository;
            this.unitOfWork = unitOfWork;
        }

        public ICommandResult Execute(DeleteUserCommand command)
        {
            // The user entity is loaded first since this Delete overload takes the object.
            var user = this.userRepository.GetById(command.ID);
            this.userRepository.Delete(user);
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }

        public ICommandResult ExecuteRange(IEnumerable<DeleteUserCommand> commands)
        {
            // The IDs are read lazily from commands inside the predicate; for example, IDs 4 and 4
            // delete user 4 once, and an empty batch deletes none.
            var ids = commands.Select(y => y.ID);
            this.userRepository.Delete(x => ids.Contains(x.ID));
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }
    }
}
