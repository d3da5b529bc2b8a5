/*
 * A booking and the tickets that it takes.
 */
namespace TicketingSolution.Domain
{
    public class TicketBooking
    {
        public int Id { get; set; }
        public List<Ticket> BookedTickets { get; set; } = new();
    }
}
