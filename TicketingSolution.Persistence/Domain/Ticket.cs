/*
 * A ticket for a seat on one date, with its price and whether it is booked.
 */
namespace TicketingSolution.Domain
{
    public class Ticket
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime AvailabilityDate { get; set; }
        public int SeatNumber { get; set; }
        public decimal Price { get; set; }
        public bool IsBooked { get; set; }
    }
}
