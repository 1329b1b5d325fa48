/*
 * Marks a UOM-shaped object as an ICommand, declaring no members of its own.
 */
using CommandProcessor.Command;
using Data.Models;

namespace Domain.Commands
{
    public class DeleteUOMCommand : UOM, ICommand
    {
    }
}
