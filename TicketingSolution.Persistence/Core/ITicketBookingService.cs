/*
 * Lists the free tickets of a date and stores bookings.
 */
using TicketingSolution.Domain;
namespace TicketingSolution.Core.DataServices
{
    public interface ITicketBookingService
    {
        IEnumerable<Ticket> GetAvailabeTickets(DateTime Date);
        void Save(TicketBooking ticketBooking);
    }
}
