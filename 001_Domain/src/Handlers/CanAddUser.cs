/*
 * Validates a user create-or-update command and reports one problem when the user name is missing.
 */
using System.Collections.Generic;
using CommandProcessor.Command;
using Core.Common;
using Data.Infrastructure;
using Data.Repositories;
using Domain.Commands;
using Domain.Properties;
namespace Domain.Handlers
{
    public class CanAddUser : IValidationHandler<CreateOrUpdateUserCommand>
    {
        private readonly IUserRepository userRepository;
        public CanAddUser(IUserRepository userRepository, IUnitOfWork unitOfWork)
        {
            this.userRepository = userRepository;
        }
        /// <summary>
        /// This is an iterator, so the check runs lazily when the result is enumerated and yields
        /// at most one result.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(CreateOrUpdateUserCommand command)
        {
            // Only null fails, so an empty user name passes. The result is keyed "Name" rather
            // than "UserName".
            if (command.UserName == null)
            {
                yield return new ValidationResult("Name", string.Format(Resources.Name));
            }
        }
        /// <summary>
        /// Throws for any input, so batch validation goes nowhere.
        /// </summary>
        public IEnumerable<ValidationResult> ValidateRange(IEnumerable<CreateOrUpdateUserCommand> commands)
        {
            throw new System.NotSupportedException();
        }
    }
}
