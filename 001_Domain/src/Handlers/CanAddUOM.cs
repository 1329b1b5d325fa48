/*
 * Validates a unit-of-measure create-or-update command and reports one problem when the unit has
 * no name.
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
    public class CanAddUOM : IValidationHandler<CreateOrUpdateUOMCommand>
    {
        private readonly IUOMRepository uomRepository;
        public CanAddUOM(IUOMRepository uomRepository, IUnitOfWork unitOfWork)
        {
            this.uomRepository = uomRepository;
        }
        /// <summary>
        /// This is an iterator, so nothing is checked until the result is enumerated, and at most
        /// one result is yielded.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(CreateOrUpdateUOMCommand command)
        {
            // Only a null name fails. An empty string such as "" passes.
            if (command.Name == null)
            {
                yield return new ValidationResult("Name", string.Format(Resources.Name));
            }
        }
        /// <summary>
        /// Throws for any input, including an empty sequence.
        /// </summary>
        public IEnumerable<ValidationResult> ValidateRange(IEnumerable<CreateOrUpdateUOMCommand> commands)
        {
            throw new System.NotSupportedException();
        }
    }
}
