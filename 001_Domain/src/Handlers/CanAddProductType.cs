/*
 * Validates product type commands one at a time through a lazily enumerated check, and refuses
 * batch validation by throwing.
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
    /// <summary>
    /// Rejects a product type command whose Name is null; no other field is checked.
    /// </summary>
    public class CanAddProductType : IValidationHandler<CreateOrUpdateProductTypeCommand>
    {
        private readonly IProductTypeRepository productTypeRepository;

        public CanAddProductType(IProductTypeRepository productTypeRepository, IUnitOfWork unitOfWork)
        {
            this.productTypeRepository = productTypeRepository;
        }

        /// <summary>
        /// Nothing runs until the result is enumerated; an empty or whitespace Name is not null and
        /// so produces no result, meaning it is accepted.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(CreateOrUpdateProductTypeCommand command)
        {
            if (command.Name == null)
                yield return new ValidationResult("Name", string.Format(Resources.Name));
        }

        public IEnumerable<ValidationResult> ValidateRange(IEnumerable<CreateOrUpdateProductTypeCommand> commands)
        {
            // Any call throws NotSupportedException, even for an empty sequence, so callers must
            // loop over Validate themselves.
            throw new System.NotSupportedException();
        }
    }
}
