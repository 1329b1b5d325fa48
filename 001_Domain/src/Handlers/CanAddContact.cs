/*
 * Validates a single Contact command by requiring a non-null ContactName; batch validation is
 * refused with an exception.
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
    public class CanAddContact : IValidationHandler<CreateOrUpdateContactCommand>
    {
        private readonly IContactRepository contactRepository;

        public CanAddContact(IContactRepository contactRepository, IUnitOfWork unitOfWork)
        {
            this.contactRepository = contactRepository;
        }

        /// <summary>
        /// Lazily yields at most one result; an empty ContactName is not null and passes, and a
        /// failure is keyed Name.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(CreateOrUpdateContactCommand command)
        {
            if (command.ContactName == null)
                yield return new ValidationResult("Name", string.Format(Resources.Name));
        }

        public IEnumerable<ValidationResult> ValidateRange(IEnumerable<CreateOrUpdateContactCommand> commands)
        {
            // Any call throws NotSupportedException, whatever the input, so contacts must be
            // validated individually through Validate.
            throw new System.NotSupportedException();
        }
    }
}
