/*
 * Maps a unit-of-measure command onto a new UOM entity and saves it, inserting or updating
 * according to the command's ID. It then commits the unit of work and reports success. Batch calls
 * are rejected.
 */
namespace Domain.Handlers
{
    using CommandProcessor.Command;
    using Commands;
    using Data.Infrastructure;
    using Data.Repositories;
    using Data.Models;
    using System;

    public partial class CreateOrUpdateUOMHandler : ICommandHandler<CreateOrUpdateUOMCommand>
    {
        private readonly IUOMRepository uomRepository;
        private readonly IUnitOfWork unitOfWork;

        public CreateOrUpdateUOMHandler(IUOMRepository uomRepository, IUnitOfWork unitOfWork)
        {
            this.uomRepository = uomRepository;
            this.unitOfWork = unitOfWork;
        }

        public ICommandResult Execute(CreateOrUpdateUOMCommand command)
        {
            // The entity is built fresh from the command, so an update writes the nine values
            // copied here, Ratio and RoundPrecision included, exactly as they were sent.
            var uom = new UOM()
            {
                ID = command.ID,
                Active = command.Active,
                Code = command.Code,
                Description = command.Description,
                Name = command.Name,
                Quantity = command.Quantity,
                Ratio = command.Ratio,
                RoundPrecision = command.RoundPrecision,
                Type = command.Type
            };
            // An ID of 0 goes to Add as a new unit; any other ID, such as 4, goes to Update.
            if (uom.ID == 0)
                this.uomRepository.Add(uom);
            else
                this.uomRepository.Update(uom);
            // Committing after Add or Update makes that change part of the commit; true comes back
            // whenever nothing throws.
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }

        /// <summary>
        /// Batch execution always throws NotSupportedException, as in the other create handlers.
        /// </summary>
        public ICommandResult ExecuteRange(System.Collections.Generic.IEnumerable<CreateOrUpdateUOMCommand> commands)
        {
            throw new System.NotSupportedException();
        }
    }
}
