/*
 * Validates a purchase create-or-update command before it runs and reports one problem when the
 * command carries no company.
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
    public class CanAddPurchase : IValidationHandler<CreateOrUpdatePurchaseCommand>
    {
        private readonly IPurchaseRepository purchaseRepository;
        public CanAddPurchase(IPurchaseRepository purchaseRepository, IUnitOfWork unitOfWork)
        {
            this.purchaseRepository = purchaseRepository;
        }
        /// <summary>
        /// This is an iterator, so the check runs only when the caller enumerates the result, which
        /// holds either nothing or one ValidationResult.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(CreateOrUpdatePurchaseCommand command)
        {
            if (command.Company == null)
            {
                // The result is keyed "Name" and uses the Resources.Name text, even though the
                // field checked is Company.
                yield return new ValidationResult("Name", string.Format(Resources.Name));
            }
        }
        /// <summary>
        /// Throws for any input, including an empty sequence, so each command has to go through
        /// Validate on its own.
        /// </summary>
        public IEnumerable<ValidationResult> ValidateRange(IEnumerable<CreateOrUpdatePurchaseCommand> commands)
        {
            throw new System.NotSupportedException();
        }
    }
}
