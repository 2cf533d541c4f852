create table Department (DeptID int, DeptName nvarchar(50));
create table Citizen (CitizenId int identity(1,1) primary key, CitizenFname nvarchar(50), CitizenLname nvarchar(50), Address nvarchar(99),
    City nvarchar(50), Pincode int, ContactNo nvarchar(20), Email nvarchar(50), Document nvarchar(99), Gender nvarchar(10));
create table Grievance (GrievanceID nvarchar(10), FKDeptID int, GrievanceDetail ntext, GrievanceReminder ntext);
create table Admin (username nvarchar(50), password nvarchar(50));
create table Employee (EmpName nvarchar(50), username nvarchar(50), password nvarchar(50), Role nvarchar(50));
insert into Department values (1, 'Water Supply'), (2, 'Electricity'), (3, 'Roads');
insert into Admin values ('admin', 'admin123');
insert into Employee values ('Ravi Kumar', 'hod', 'hod123', 'Head of Department'), ('Sita Devi', 'officer', 'officer123', 'Booth Officer');
