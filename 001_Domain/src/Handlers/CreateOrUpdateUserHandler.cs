/*
 * Maps a user command onto a new User entity and saves it, inserting or updating according to the
 * command's ID. It then commits the unit of work and reports success. Batch calls are rejected.
 */
namespace Domain.Handlers
{
    using CommandProcessor.Command;
    using Commands;
    using Data.Infrastructure;
    using Data.Repositories;
    using Data.Models;

    public partial class CreateOrUpdateUserHandler : ICommandHandler<CreateOrUpdateUserCommand>
    {
        private readonly IUserRepository userRepository;
        private readonly IUnitOfWork unitOfWork;

        public CreateOrUpdateUserHandler(IUserRepository userRepository, IUnitOfWork unitOfWork)
        {
            this.userRepository = userRepository;
            this.unitOfWork = unitOfWork;
        }

        public ICommandResult Execute(CreateOrUpdateUserCommand command)
        {
            // All thirteen values, including Password and the date fields, are copied from the
            // command as given; this handler computes none of them, so an update writes whatever
            // the caller sent.
            var user = new User()
            {
                ID = command.ID,
                Active = command.Active,
                Avartar = command.Avartar,
                CompanyID = command.CompanyID,
                CreatedDate = command.CreatedDate,
                Email = command.Email,
                UserName = command.UserName,
                FullName = command.FullName,
                GroupID = command.GroupID,
                LastLoginDate = command.LastLoginDate,
                LastPasswordChangedDate = command.LastPasswordChangedDate,
                Password = command.Password,
                Phone = command.Phone
            };
            // An ID of 0 adds a new user; any other ID, such as 9, updates user 9.
            if (user.ID == 0)
                this.userRepository.Add(user);
            else
                this.userRepository.Update(user);
            // Commit follows the repository call so the change is included; true is returned
            // whenever nothing throws.
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }

        /// <summary>
        /// Batch execution always throws NotSupportedException, as in the other create handlers.
        /// </summary>
        public ICommandResult ExecuteRange(System.Collections.Generic.IEnumerable<CreateOrUpdateUserCommand> commands)
        {
            throw new System.NotSupportedException();
        }
    }
}
