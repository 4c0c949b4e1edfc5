create table if not exists project (
    id text primary key,
    project_name text,
    create_time text,
    tbpt_file text,
    work_dir text
);

create table if not exists tender_internal (
    id text primary key,
    user_name text,
    user_company text,
    user_mac_address text,
    user_hard_disk text,
    user_mobile text,
    user_mail text,
    create_time text,
    update_time text,
    last_version text,
    state text
);
