/*
 * Validates a stock create-or-update command and reports one problem when the stock has no name.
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
    public class CanAddStock : IValidationHandler<CreateOrUpdateStockCommand>
    {
        private readonly IStockRepository stockRepository;
        public CanAddStock(IStockRepository stockRepository, IUnitOfWork unitOfWork)
        {
            this.stockRepository = stockRepository;
        }
        /// <summary>
        /// This is a lazy iterator: the null check runs only when the result is enumerated, and at
        /// most one result comes back.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(CreateOrUpdateStockCommand command)
        {
            // Only null fails, so an empty or whitespace name passes this check.
            if (command.Name == null)
            {
                yield return new ValidationResult("Name", string.Format(Resources.Name));
            }
        }
        /// <summary>
        /// Throws for any input, so callers must validate each command separately.
        /// </summary>
        public IEnumerable<ValidationResult> ValidateRange(IEnumerable<CreateOrUpdateStockCommand> commands)
        {
            throw new System.NotSupportedException();
        }
    }
}
