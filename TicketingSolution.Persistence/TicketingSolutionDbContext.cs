/*
 * Defines the EF Core context with the Tickets and TicketBookings sets, and seeds five tickets
 * into the model so EnsureCreated inserts them as starting rows; it stores in the SQLite file
 * TicketingSolution.db in the working folder. The booking repository creates a new
 * instance for each call and reads or writes through these two sets.
 */
using Microsoft.EntityFrameworkCore;
using TicketingSolution.Domain;
namespace TicketingSolution.Persistence
{
    public class TicketingSolutionDbContext : DbContext
    {
        public DbSet<Ticket> Tickets { get; set; }
        public DbSet<TicketBooking> TicketBookings { get; set; }
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite("Data Source=TicketingSolution.db");
        }
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Seed rows need explicit Ids. Two tickets share the first date and three share the
            // second, and seat numbers restart at 0 for each date. IsBooked is left at its default
            // of false, so every seeded ticket starts free.
            modelBuilder.Entity<Ticket>().HasData(new Ticket
            {
                Id = 1,
                Name = "Tickets 1",
                AvailabilityDate = DateTime.Parse("2023-07-08"),
                SeatNumber = 0,
                Price = 4000
            },
            new Ticket
            {
                Id = 2,
                Name = "Tickets 2",
                AvailabilityDate = DateTime.Parse("2023-07-08"),
                SeatNumber = 1,
                Price = 5000
            },
            
            new Ticket
            {
                Id = 3,
                Name = "Tickets 3",
                AvailabilityDate = DateTime.Parse("2023-07-09"),
                SeatNumber = 0,
                Price = 6000
            },
            new Ticket
            {
                Id = 4,
                Name = "Tickets 4",
                AvailabilityDate = DateTime.Parse("2023-07-09"),
                SeatNumber = 1,
                Price = 7000
            },
            new Ticket
            {
                Id = 5,
                Name = "Tickets 5",
                AvailabilityDate = DateTime.Parse("2023-07-09"),
                SeatNumber = 2,
                Price = 7000
            }
            );
        }
    }
}
