/*
 * Lists free tickets for a date and stores bookings, opening a short-lived context for each call.
 */
using TicketingSolution.Core.DataServices;
using TicketingSolution.Domain;
namespace TicketingSolution.Persistence.Repositories
{
    public class TicketBookingService : ITicketBookingService
    {
        public IEnumerable<Ticket> GetAvailabeTickets(DateTime Date)
        {
            using var context = new TicketingSolutionDbContext();
            // The date must match exactly, time included; ToList runs the query before the context
            // is disposed.
            return context.Tickets.Where(t => t.AvailabilityDate == Date && !t.IsBooked).ToList();
        }

        public void Save(TicketBooking ticketBooking)
        {
            using var context = new TicketingSolutionDbContext();
            // The tickets come from another context: attached first, they are updated, not inserted.
            context.Tickets.AttachRange(ticketBooking.BookedTickets);
            context.TicketBookings.Add(ticketBooking);
            foreach( var ticketBooked in ticketBooking.BookedTickets)
            {
                // Flags are set before SaveChanges, so one call writes the booking and the ticket
                // updates.
                ticketBooked.IsBooked = true;
            }
            context.SaveChanges();
        }
    }
}
