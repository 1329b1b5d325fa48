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
    /// Rejects a product type command whose Name is null; the field keeps its categoryRepository
    /// name.
    /// </summary>
    public class CanAddProductType : IValidationHandler<CreateOrUpdateProductTypeCommand>
    {
        private readonly IProductTypeRepository  categoryRepository;

        public CanAddProductType(IProductTypeRepository   categoryRepository, IUnitOfWork unitOfWork)
        {
            this.categoryRepository = categoryRepository;
        }

        public IEnumerable<ValidationResult> Validate(CreateOrUpdateProductTypeCommand command)
        {
            // Only null fails; an empty or blank Name passes this check.
            if (command.Name == null)
                yield return new ValidationResult("Name", string.Format(Resources.Name));
        }

        /// <summary>
        /// Batch validation is not offered; callers must validate each command through Validate.
        /// </summary>
        public IEnumerable<ValidationResult> ValidateRange(IEnumerable<CreateOrUpdateProductTypeCommand> commands)
        {
            throw new System.NotSupportedException();
        }
    }
}
