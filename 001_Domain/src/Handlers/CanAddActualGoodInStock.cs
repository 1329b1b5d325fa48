/*
 * Validates one ActualGoodInStock command at a time by checking only that its Company reference is
 * present; asking to validate a batch throws instead.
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
    public class CanAddActualGoodInStock : IValidationHandler<CreateOrUpdateActualGoodInStockCommand>
    {
        private readonly IActualGoodInStockRepository actualGoodInStockRepository;

        public CanAddActualGoodInStock(IActualGoodInStockRepository actualGoodInStockRepository, IUnitOfWork unitOfWork)
        {
            this.actualGoodInStockRepository = actualGoodInStockRepository;
        }

        /// <summary>
        /// An iterator: the check runs only when the caller enumerates the result, and an empty
        /// sequence means the command passed. The failure is reported with the key Name and the
        /// Resources.Name text.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(CreateOrUpdateActualGoodInStockCommand command)
        {
            if (command.Company == null)
                yield return new ValidationResult("Name", string.Format(Resources.Name));
        }

        public IEnumerable<ValidationResult> ValidateRange(IEnumerable<CreateOrUpdateActualGoodInStockCommand> commands)
        {
            // Batch validation is not offered, so callers holding several commands must call
            // Validate on each one.
            throw new System.NotSupportedException();
        }
    }
}
