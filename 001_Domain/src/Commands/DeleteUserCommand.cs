/*
 * Lets a User's fields pass as an ICommand without adding any members.
 */
using CommandProcessor.Command;
using Data.Models;

namespace Domain.Commands
{
    public class DeleteUserCommand : User, ICommand
    {
    }
}
