/*
 * Makes a Company instance usable as an ICommand, adding nothing to it.
 */
using CommandProcessor.Command;
using Data.Models;

namespace Domain.Commands
{
    public class DeleteCompanyCommand : Company, ICommand
    {
    }
}
