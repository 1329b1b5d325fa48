/*
 * Carries a Contact's fields as an ICommand with no members of its own.
 */
using CommandProcessor.Command;
using Data.Models;

namespace Domain.Commands
{
    public class DeleteContactCommand : Contact, ICommand
    {
    }
}
